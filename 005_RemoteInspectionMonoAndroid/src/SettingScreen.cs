/*
 * Settings screen where the user edits the server URL, protocol, database name, terminal name,
 * location and inspection type. These are kept in the app's default shared preferences and copied
 * into AppGlobal and the view model. OnCreate fills the widgets from preferences, OnResume
 * subscribes the click and view-model handlers, and OnPause removes them again. Some handlers save
 * at once; others open a confirmation popup whose OK action depends on the ButtonType field. One
 * dialog field is reused by every popup, so opening one closes whatever was showing. A second flow
 * lists log files, records the one ticked row in FilePosition, and lets the user view, mail or
 * delete that file.
 */
using System;
using Android;
using Android.App;
using RemoteInspection.VM;
using Android.OS;
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Locations;
using System.Net;
using System.Xml;
using System.IO;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content;
using Android.Preferences;
using Android.Net;
using Belrinia.Global.Device;
using static Belrinia.Global.Device.State;
using System.Collections.Generic;
using Android.Content.PM;
using System.Linq;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// When the keyboard appears the window pans instead of resizing, and the keyboard starts
    /// hidden when the screen opens.
    /// </summary>
    [Activity(Label = "FireRemoteInspectionPOC.Android", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class SettingScreen : BaseView<SettingViewModel>
    {
        #region Class Variables
        /// <summary>
        /// Default shared preferences of the application context, fetched in OnCreate. Every
        /// setting this screen saves or restores goes through it, and each write commits on its
        /// own.
        /// </summary>
        private ISharedPreferences _preferences;
        private EditText txt_Url, txt_TerName, txt_lat, txt_long, txt_DBName, txt_location;
        private Button  btn_SettingXmit, btn_ClearDB, btn_Settingll, btn_checkurl, btn_clearsession, btn_showparam,btn_logfile,btn_loaddb;
        private CheckBox chk_http ,chk_logo,chk_hydrant,chk_all,chk_showlog;
        /// <summary>
        /// Text form of the stored IsCloudFire flag, so after OnCreate it holds "True" or "False".
        /// </summary>
        string SettingUrl = "";
        /// <summary>
        /// URL and DBName hold the server URL and database name as stored when the screen was
        /// created. OnListItemClick and ok_click refresh them, and UpdatePreferences compares them
        /// with the text boxes to decide whether the chosen code book must be reset.
        /// </summary>
        string URL = "";
        /// <summary>
        /// Text form of the stored ShowLog flag, read with a default of true. OnCreate only tests
        /// whether it is empty.
        /// </summary>
        string Showlog = "";
        /// <summary>
        /// Protocol saved under the "Protocal" key. When it is not empty it overrides AppGlobal's
        /// protocol in OnCreate.
        /// </summary>
        string Protocal = "";
        string DBName = "";
        /// <summary>
        /// Inspection type stored when the screen opened: "8", "All" or empty. The checkbox
        /// handlers compare it with ModifiedInsType to decide whether switching types needs the
        /// clear-data confirmation.
        /// </summary>
        string InspectinType = "";
        /// <summary>
        /// Inspection type currently chosen on screen. UpdatePreferences stores it and uses "All"
        /// when it is still empty.
        /// </summary>
        string ModifiedInsType = "";
        /// <summary>
        /// Progress popup shown during the database name lookup and the address lookup. It is
        /// dismissed when the view model reports back or when the lookup finishes.
        /// </summary>
        private ProgressDialog PrintProgress;
        /// <summary>
        /// One holder for every popup this screen opens. Each opener that uses it dismisses the
        /// previous popup before replacing it, and OnPause dismisses it and clears the field.
        /// </summary>
        private Dialog dialog;
        /// <summary>
        /// Chooses the confirmation text and the action ok_click takes. 1 clears all local data, 2
        /// clears the local session, and 3 saves a changed URL or database name and then clears
        /// data.
        /// </summary>
        private int ButtonType;
        private InsParameterList objInsParamterList;
        SettingAdapter objSettingAdapter;
        ViewBindHolderList objViewBindHolderList;
        /// <summary>
        /// Index into dir of the log file ticked in the log popup. int.MinValue means nothing is
        /// ticked; the view, mail and delete buttons check for that value before using the index.
        /// </summary>
        int FilePosition = int.MinValue;
        /// <summary>
        /// Log file paths listed in the log popup, rebuilt from the files' dates in newest-first
        /// order.
        /// </summary>
        private string[] dir;
        /// <summary>
        /// IsBackCalled is set by OnBackPressed so that OnPause finishes the activity. The
        /// navigation alert and the data clear set it back to false.
        /// </summary>
        bool IsLogEnaled,IsBackCalled;
        private const int RequestLocationId = 0;
        /// <summary>
        /// Database names from AppGlobal.DBNameList split on commas; LoadDBList fills it.
        /// </summary>
        private List<string> dbnamelist;
        private CodedList objCodedList;
        private Coded objCoded;

        /// <summary>
        /// All five permissions, including storage and camera, are requested together whenever fine
        /// location has not been granted.
        /// </summary>
        readonly string[] PermissionsLocation = new[] { Manifest.Permission.AccessCoarseLocation, Manifest.Permission.AccessFineLocation, Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage, Manifest.Permission.Camera };
        #endregion



        #region LifeCycle
        /// <summary>
        /// Loads the layout whose views OnCreate looks up by id. If inflating fails, the error goes
        /// to DoNotAllowSetting instead of escaping.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.FireSettingScreen_old);
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Undoes everything OnResume attached, so a later resume does not subscribe the same
        /// handlers twice. It also dismisses and drops the open popups.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                ZENDATROLog.Debug("Setting Screen", "OnPause Method Calling");
                if (dialog != null) { dialog.Dismiss(); dialog = null; }
                if (PrintProgress != null) { PrintProgress.Dismiss(); PrintProgress = null; }
                ViewModel.evtPageNavagationAlert -= ViewModel_evtPageNavagationAlert;
                ViewModel.evtSytemParmLoaded -= ViewModel_evtSytemParmLoaded;
                ViewModel.evtDBNameLoaded -= ViewModel_evtDBNameLoaded;
                //Android Specific events
                chk_hydrant.Click -= chk_hydrant_Click;
                chk_all.Click -= chk_all_Click;
                btn_loaddb.Click -= btn_loaddb_Click;
                btn_checkurl.Click -= btn_checkurl_Click;
                chk_http.Click -= chk_http_Click;
                btn_ClearDB.Click -= btn_ClearDB_Click;
                btn_clearsession.Click -= btn_clearsession_Click;
                btn_showparam.Click -= btn_showparam_Click;
                chk_logo.Click -= chk_logo_Click;
                btn_Settingll.Click -= btn_Settingll_Click;
                btn_SettingXmit.Click -= btn_SettingXmit_Click;
                txt_Url.AfterTextChanged -= UrlTextchanged;
                btn_logfile.Click -= btn_logfile_Click;
                chk_showlog.Click -= chk_showlog_Click;
                // Drops the adapter and the log-row holder. The system parameter popup and binding
                // create new ones when they are opened again.
                objSettingAdapter = null;
                objViewBindHolderList = null;
                ZENDATROLog.Debug("Setting Screen", "OnPause Method Calling completed");
                // Set by OnBackPressed, so a back press ends the screen once it has paused.
                if (IsBackCalled==true)
                {
                    Finish();
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        public override void OnLowMemory()
        {
            base.OnLowMemory();
            // Forces a full collection across every generation whenever the system reports low
            // memory.
            GC.Collect(GC.MaxGeneration);
        }
        protected override void OnStart()
        {
            base.OnStart();
        }
        protected override void OnRestart()
        {
            base.OnRestart();
        }
        /// <summary>
        /// Creates fresh popups and subscribes every handler that OnPause removes. It then asks for
        /// permissions, removes the .txt copies made by the log viewer, and copies the coordinate
        /// boxes into AppGlobal.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {                              
                ZENDATROLog.Debug("Setting Screen", "OnResume Method Calling");
                PrintProgress = new ProgressDialog(this);
                dialog = new Dialog(this);
                // The database name box starts read-only. LoadDBList enables it only when
                // AppGlobal.DBNameList is an empty string.
                txt_DBName.Enabled = false;
                ViewModel.evtPageNavagationAlert += ViewModel_evtPageNavagationAlert;
                ViewModel.evtSytemParmLoaded += ViewModel_evtSytemParmLoaded;
                ViewModel.evtDBNameLoaded += ViewModel_evtDBNameLoaded;
                //Android Specific events
                chk_hydrant.Click += chk_hydrant_Click;
                chk_all.Click += chk_all_Click;
                btn_checkurl.Click += btn_checkurl_Click;
                chk_http.Click += chk_http_Click;
                btn_ClearDB.Click += btn_ClearDB_Click;
                btn_clearsession.Click += btn_clearsession_Click;
                btn_showparam.Click += btn_showparam_Click;
                chk_logo.Click += chk_logo_Click;
                btn_Settingll.Click += btn_Settingll_Click;
                chk_showlog.Click += chk_showlog_Click;
                btn_SettingXmit.Click += btn_SettingXmit_Click;
                txt_Url.AfterTextChanged += UrlTextchanged;
                btn_logfile.Click += btn_logfile_Click;
                btn_loaddb.Click += btn_loaddb_Click;
                ZENDATROLog.Debug("Setting Screen", "OnResume Method Calling completed");               
                TryGetLocationAsync();
                // Removes every .txt file in the log folder. btn_mlok_Click writes such copies for
                // viewing, so each resume clears the earlier ones.
                if (Directory.Exists(ZENDATROLog.LogBaseFolder))
                {
                    string[] array = Directory.GetFiles(ZENDATROLog.LogBaseFolder, "*.txt");
                    for (int i = 0; i < array.Length; i++)
                    {
                        System.IO.File.Delete(array[i]);
                    }
                }
                if (!string.IsNullOrEmpty(txt_lat.Text))
                {
                    AppGlobal.Latitude = Convert.ToDouble(txt_lat.Text);
                }
                if (!string.IsNullOrEmpty(txt_long.Text))
                {
                    AppGlobal.Longitude = Convert.ToDouble(txt_long.Text);
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        protected override void OnStop()
        {
            base.OnStop();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
       
        /// <summary>
        /// Reads the stored settings into the widgets, AppGlobal and the view model. For the URL,
        /// terminal and database name, a stored value wins over the AppGlobal default.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
             // An empty VM policy turns off StrictMode's VM checks, including the file URI
             // exposure check. That check would otherwise reject the file URIs that the log view
             // and mail handlers pass to other apps on newer Android versions.
             StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());
            base.OnCreate(bundle);
           
            try
            {
                ZENDATROLog.Debug("Setting Screen", "OnCreate Method Calling");
                _preferences = PreferenceManager.GetDefaultSharedPreferences(this.ApplicationContext);
                // 1 requests sensor-driven landscape and 0 sensor-driven portrait; any other value
                // keeps the activity's default orientation.
                if (AppGlobal.Orientation == 1)
                {
                    RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                }
                else if (AppGlobal.Orientation == 0)
                {
                    RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
                }
                txt_Url = FindViewById<EditText>(Resource.Id.edt_ServerURL);
                txt_TerName = FindViewById<EditText>(Resource.Id.edt_TerminalName);
                txt_lat = FindViewById<EditText>(Resource.Id.txt_latitude);
                txt_long = FindViewById<EditText>(Resource.Id.txt_longitude);
                txt_DBName = FindViewById<EditText>(Resource.Id.edt_SetDBname);
                btn_SettingXmit = FindViewById<Button>(Resource.Id.btn_Setting_xmit);
                chk_http = (CheckBox)FindViewById(Resource.Id.chk_http);
                btn_ClearDB = FindViewById<Button>(Resource.Id.btn_ClearDB);
                btn_Settingll = FindViewById<Button>(Resource.Id.btn_Setting_ll);
                txt_location = FindViewById<EditText>(Resource.Id.txt_SetLocAddr);
                chk_logo = (CheckBox)FindViewById(Resource.Id.chk_logo);
                chk_hydrant = (CheckBox)FindViewById(Resource.Id.chk_hydrant);
                chk_all = (CheckBox)FindViewById(Resource.Id.chk_all);
                chk_showlog = (CheckBox)FindViewById(Resource.Id.chk_showlog);
                btn_logfile = FindViewById<Button>(Resource.Id.btn_setting_logfile);
                btn_checkurl = FindViewById<Button>(Resource.Id.btn_setting_chkURL);
                btn_clearsession = FindViewById<Button>(Resource.Id.btn_setting_clearsesson);
                btn_showparam = FindViewById<Button>(Resource.Id.btn_setting_showparam);
                btn_loaddb = FindViewById<Button>(Resource.Id.btn_Setting_loaddb);
                // The stored type is read before it is overwritten below, so the original choice
                // survives in InspectinType.
                InspectinType = _preferences.GetString("InspectionType", "");
                chk_hydrant.Checked = false;
                chk_all.Checked = true;
                // chk_all was ticked just above, so this always clears the stored type. The block
                // below writes it back when it was "8" or "All"; any other stored value stays
                // cleared.
                if (chk_all.Checked == true)
                {
                    _preferences.Edit().PutString("InspectionType", "").Commit();
                }               
                if (!string.IsNullOrEmpty(InspectinType))
                {
                    try
                    {
                        // Example: a stored "8" ticks the hydrant box, sets the hydrant flag and
                        // stores "8" again. A stored "All" ticks the all box and clears both
                        // inspection flags.
                        if (InspectinType == "8")
                        {
                            ModifiedInsType = "8";
                            chk_hydrant.Checked = true;
                            chk_all.Checked = false;
                            AppGlobal.IsHydrantInspection = true;
                            AppGlobal.IsPermitInspection = false;
                            _preferences.Edit().PutString("InspectionType", "8").Commit();
                        }
                        else if (InspectinType == "All")
                        {
                            ModifiedInsType = "All";
                            chk_all.Checked = true;
                            chk_hydrant.Checked = false;
                            AppGlobal.IsHydrantInspection = false;
                            AppGlobal.IsPermitInspection = false;
                            _preferences.Edit().PutString("InspectionType", "All").Commit();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ViewModel.DoNotAllowSetting(ex.Message);
                    }                   
                }
                // The URL, terminal and database boxes set here are overwritten a few lines below
                // by SetText with the stored values. Those fall back to the same AppGlobal values
                // when a key is missing.
                txt_Url.Text = AppGlobal.BelriniaFireWSBaseURL;
                txt_TerName.Text = AppGlobal.TerminalName;
                txt_lat.Text = (ViewModel.Latitude);
                txt_long.Text = (ViewModel.Longitude);
                txt_DBName.Text = AppGlobal.InstanceDBName;
                // Coordinates come from the view model, not from preferences. Non-numeric text
                // throws into the outer catch, and everything after it in OnCreate is skipped.
                if (!string.IsNullOrEmpty(ViewModel.Longitude))
                {
                    AppGlobal.Longitude = Convert.ToDouble(ViewModel.Longitude);
                }
                if (!string.IsNullOrEmpty(ViewModel.Latitude))
                {
                    AppGlobal.Latitude = Convert.ToDouble(ViewModel.Latitude);
                }
                // ShowLog is read twice with different defaults: true here and false for
                // IsLogEnaled. A missing key therefore leaves logging off.
                Showlog = _preferences.GetBoolean("ShowLog", true).ToString();
                SettingUrl = _preferences.GetBoolean("IsCloudFire", true).ToString();
                Protocal = _preferences.GetString("Protocal", "");
                DBName = _preferences.GetString("DBName", "");
                URL = _preferences.GetString("URL", "");
                txt_Url.SetText(_preferences.GetString("URL", AppGlobal.BelriniaFireWSBaseURL), TextView.BufferType.Normal);
                txt_TerName.SetText(_preferences.GetString("Terminal", AppGlobal.TerminalName), TextView.BufferType.Normal);
                txt_DBName.SetText(_preferences.GetString("DBName", AppGlobal.InstanceDBName), TextView.BufferType.Normal);
                txt_location.SetText(_preferences.GetString("Location", txt_location.Text), TextView.BufferType.Normal);

                // SettingUrl always holds "True" or "False", so this branch runs and the checkbox
                // mirrors the stored cloud flag, which defaults to true.
                if (!string.IsNullOrEmpty(SettingUrl))
                {
                    if (_preferences.GetBoolean("IsCloudFire", true))
                    {
                        chk_logo.Checked = true;
                        ViewModel.IsCloudFire = true;

                    }
                    else
                    {
                        chk_logo.Checked = false;
                        ViewModel.IsCloudFire = false;
                    }
                }
                else
                {
                    chk_logo.Checked = true;
                }
                IsLogEnaled= _preferences.GetBoolean("ShowLog", false);
                // Showlog is likewise never empty, so the checkbox and Logger follow IsLogEnaled.
                // The log file button is hidden while logging is off.
                if (!string.IsNullOrEmpty(Showlog))
                {
                    if (IsLogEnaled)
                    {
                        chk_showlog.Checked = true;
                        Logger.IsEnableLogFile = true;
                    }
                    else
                    {
                        chk_showlog.Checked = false;
                        Logger.IsEnableLogFile = false;
                        btn_logfile.Visibility = ViewStates.Invisible;
                    }
                }
                else
                {
                    chk_showlog.Checked = false;
                }
                // Example: a stored "https" ticks chk_http. Any other stored value, or none with a
                // non-https AppGlobal protocol, leaves it unticked. The next block then sets the
                // protocol to exactly "https" or "http".
                if (!string.IsNullOrEmpty(Protocal))
                {
                    AppGlobal.BelriniaFireWSProtocol = Protocal;
                }
                chk_http.Checked = AppGlobal.BelriniaFireWSProtocol == "https" ? true : false;
                if (chk_http.Checked == true)
                {
                    ViewModel.IsHttps = true;
                    AppGlobal.BelriniaFireWSProtocol = "https";
                }
                else
                {
                    ViewModel.IsHttps = false;
                    AppGlobal.BelriniaFireWSProtocol = "http";
                }
                ZENDATROLog.Debug("Setting Screen", "OnCreate Method Calling completed");
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
       
        #endregion

        #region Methods
        /// <summary>
        /// Runtime permission requests exist only from API level 23, so nothing is asked on older
        /// versions.
        /// </summary>
        private void TryGetLocationAsync()
        {
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                GetLocationPermissionAsync();
            }
        }
        /// <summary>
        /// When fine location is not granted, this requests every permission in
        /// PermissionsLocation, but only while the system reports that no rationale should be
        /// shown. When a rationale is due, nothing is requested.
        /// </summary>
        private async void GetLocationPermissionAsync()
        {
             if (CheckSelfPermission(Manifest.Permission.AccessFineLocation) != Permission.Granted)
             {
                 if (!ShouldShowRequestPermissionRationale(Manifest.Permission.AccessFineLocation))
                 {
                     RequestPermissions(PermissionsLocation, RequestLocationId);
                 }
             }
        }
        /// <summary>
        /// Stores the log switch at once, without waiting for the save button, and shows the log
        /// file button only while logging is on.
        /// </summary>
        private void chk_showlog_Click(object sender, EventArgs args)
        {
            try
            {
                _preferences.Edit().PutBoolean("ShowLog", chk_showlog.Checked).Commit();
                Logger.IsEnableLogFile = chk_showlog.Checked ? true : false;
                btn_logfile.Visibility = chk_showlog.Checked ? ViewStates.Visible : ViewStates.Invisible;
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Opens the log file popup built by binding (lower case), not the address lookup Binding.
        /// </summary>
        private void btn_logfile_Click(object sender, EventArgs args)
        {
            try
            {
                ZENDATROLog.Debug("Setting Screen", "Open Log File Method Calling");
                binding();
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Shows a progress popup that a touch outside cannot cancel, then starts the database name
        /// lookup. ViewModel_evtDBNameLoaded dismisses the popup and opens the list when the view
        /// model raises its event.
        /// </summary>
        private void btn_loaddb_Click(object sender, EventArgs args)
        {
            try
            {
                if (PrintProgress != null) { PrintProgress.Dismiss(); }
                PrintProgress = ProgressDialog.Show(this, "  Setting  ", " loading...", true);
                PrintProgress.SetCanceledOnTouchOutside(false);
                ViewModel.cmdWSDBNameCheck.Execute();
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Clears the database name whenever the URL differs from the stored one, ignoring case.
        /// Example: with "host/a" stored, typing "HOST/A" keeps the name, while "host/b" clears it.
        /// </summary>
        private void UrlTextchanged(object obj, EventArgs args)
        {
            try
            {
                if (_preferences.GetString("URL", AppGlobal.BelriniaFireWSBaseURL).ToUpper() != (txt_Url.Text.ToUpper()))
                {
                    txt_DBName.Text = "";
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Restores the database, URL and terminal boxes from preferences. The name is set before
        /// the URL; the restored URL matches the stored one, so UrlTextchanged leaves the name in
        /// place.
        /// </summary>
        private void AssignDefaultConfigurationValues()
        {
            try
            {
                txt_DBName.Text = _preferences.GetString("DBName", AppGlobal.InstanceDBName);
                txt_Url.Text = _preferences.GetString("URL", AppGlobal.BelriniaFireWSBaseURL);
                txt_TerName.Text = _preferences.GetString("Terminal", AppGlobal.TerminalName);
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Saves at once when either the stored database name or the stored URL is empty. Otherwise
        /// any case-insensitive change to either opens the type 3 confirmation, whose OK path
        /// saves, transmits and clears data.
        /// </summary>
        private void btn_SettingXmit_Click(object obj, EventArgs args)
        {
            try
            {
                ZENDATROLog.Debug("Setting Screen", "Save Setting Screen Method Calling");
                // Example: with URL "srv1" and database "A" stored, typing "SRV1" and "a" saves
                // directly, while typing "srv2" asks for confirmation first.
                if (!(string.IsNullOrEmpty(_preferences.GetString("DBName", AppGlobal.InstanceDBName))) && !(string.IsNullOrEmpty(_preferences.GetString("URL", AppGlobal.BelriniaFireWSBaseURL))))
                {
                    if ((_preferences.GetString("DBName", AppGlobal.InstanceDBName).ToUpper() != (txt_DBName.Text.ToUpper())) || (_preferences.GetString("URL", AppGlobal.BelriniaFireWSBaseURL).ToUpper() != (txt_Url.Text.ToUpper())))
                    {
                        ButtonType = 3;
                        AlertDialog();
                    }
                    else
                    {
                        UpdatePreferences();
                        ViewModel.cmdXmitClicked.Execute();
                    }
                }
                else
                {
                    UpdatePreferences();
                    ViewModel.cmdXmitClicked.Execute();
                }
                ZENDATROLog.Debug("Setting Screen", "Save Setting Screen Method Calling completed");
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Copies the https box into AppGlobal and the view model at once. The protocol reaches
        /// preferences only when UpdatePreferences runs.
        /// </summary>
        private void chk_http_Click(object obj, EventArgs args)
        {
            try
            {
                AppGlobal.BelriniaFireWSProtocol = chk_http.Checked == true ? "https" : "http";
                ViewModel.IsHttps = AppGlobal.BelriniaFireWSProtocol == "https" ? true : false;
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Looks up coordinates for the typed address. It needs a connected network and a non-empty
        /// address; otherwise it shows a message and does nothing else.
        /// </summary>
        private void btn_Settingll_Click(object obj, EventArgs args)
        {
            try
            {
                if (DetectNetwork())
                {
                    if (!string.IsNullOrEmpty(txt_location.Text))
                    {
                        Binding();
                    }
                    else
                    {
                        ViewModel.DoNotAllowSetting("Enter a valid address to get Lat & Long");
                    }
                }
                else
                {
                    ViewModel.DoNotAllowSetting("Network not reachable !");
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Only the view model flag changes here; UpdatePreferences later stores it under
        /// IsCloudFire.
        /// </summary>
        private void chk_logo_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_logo.Checked == true)
                {
                    ViewModel.IsCloudFire = true;
                }
                else
                {
                    ViewModel.IsCloudFire = false;
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        private void btn_showparam_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.cmdLoadSysParam.Execute();
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Clearing the session and clearing data both ask for confirmation first. ok_click then
        /// performs the action chosen by ButtonType.
        /// </summary>
        private void btn_clearsession_Click(object obj, EventArgs args)
        {
            try
            {
                ButtonType = 2;
                AlertDialog();
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        private void btn_ClearDB_Click(object obj, EventArgs args)
        {
            try
            {
                ButtonType = 1;
                AlertDialog();
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Acts like a radio button: clicking again cannot untick the box, and the all box is
        /// cleared. A confirmation appears only when a type was stored when the screen opened and
        /// it differs from the new choice; cancel_click reverts the switch.
        /// </summary>
        private void chk_hydrant_Click(object obj, EventArgs args)
        {
            try
            {
                chk_hydrant.Checked = true;
                ModifiedInsType = "8";
                chk_all.Checked = false;
                if (!string.IsNullOrEmpty(InspectinType) && InspectinType != ModifiedInsType)
                {
                    ButtonType = 1;
                    AlertDialog();
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Same pattern for the "All" choice. Example: if the screen opened with "8", clicking here
        /// asks to clear data; if it opened with "All" or with nothing stored, the switch happens
        /// silently.
        /// </summary>
        private void chk_all_Click(object obj, EventArgs args)
        {
            try
            {
                chk_all.Checked = true;
                ModifiedInsType = "All";
                chk_hydrant.Checked = false;
                if (!string.IsNullOrEmpty(InspectinType) && InspectinType != ModifiedInsType)
                {
                    ButtonType = 1;
                    AlertDialog();
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Nothing happens while ViewModel.URL is empty. Otherwise the view model checks the URL,
        /// and the web service address held in AppGlobal is opened in a browser app.
        /// </summary>
        private void btn_checkurl_Click(object obj, EventArgs args)
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.URL))
                {
                    try
                    {
                        ViewModel.DoCheckFireWebServiceURL();
                        Intent browserIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(AppGlobal.BelriniaFireRMSWebService));
                        StartActivity(browserIntent);
                    }
                    catch (System.Exception ex)
                    {
                        ViewModel.DoNotAllowSetting(ex.Message);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Writes every setting back to preferences from the boxes, AppGlobal and the view model.
        /// When the database name or URL differs from the DBName and URL fields, it first resets
        /// the stored and global code book selection to long.MinValue and an empty name.
        /// </summary>
        private void UpdatePreferences()
        {
            try
            {
                // Example: DBName "A" and box "a" count as equal, while box "B" resets the code
                // book. ok_click copies the URL box into URL before calling here, so on that path
                // only a database name change resets it.
                if ((DBName.ToUpper() != (txt_DBName.Text.ToUpper())) || (URL.ToUpper() != (txt_Url.Text.ToUpper())))
                {
                    _preferences.Edit().PutLong("SelectedCodeBookID", long.MinValue).Commit();
                    _preferences.Edit().PutString("SelectedCodeBookName", "").Commit();

                    AppGlobal.SelectedCodeBookID = long.MinValue;
                    AppGlobal.SelectedCodeBookName = "";
                }
                ZENDATROLog.Debug("Setting Screen", "Updating Preference Method calling ");
                _preferences.Edit().PutString("URL", txt_Url.Text).Commit();
                _preferences.Edit().PutString("Terminal", txt_TerName.Text).Commit();
                _preferences.Edit().PutString("Lat", txt_lat.Text).Commit();
                _preferences.Edit().PutString("Long", txt_long.Text).Commit();
                _preferences.Edit().PutString("Protocal", AppGlobal.BelriniaFireWSProtocol).Commit();
                _preferences.Edit().PutString("DBName", txt_DBName.Text).Commit();
                _preferences.Edit().PutString("Location", txt_location.Text).Commit();
                _preferences.Edit().PutBoolean("IsCloudFire", ViewModel.IsCloudFire).Commit();
                if (string.IsNullOrEmpty(ModifiedInsType))
                {
                    ModifiedInsType = "All";
                }
                _preferences.Edit().PutString("InspectionType", ModifiedInsType).Commit();
                ZENDATROLog.Debug("Setting Screen", "Updating Preference Method calling completed");
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Shows the view model's navigation error with the OK/Cancel row hidden, leaving one
        /// button that only closes the popup. IsBackCalled is cleared, so a later pause does not
        /// finish the screen.
        /// </summary>
        private void ViewModel_evtPageNavagationAlert()
        {
            try
             {
                 IsBackCalled = false;
                 if (PrintProgress != null) { PrintProgress.Dismiss(); }
                if (dialog != null) { dialog.Dismiss(); }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);                 
                dialog.SetContentView(Resource.Layout.FireSettingChangesScreen_old);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt_AlertMsg = (TextView)dialog.FindViewById(Resource.Id.txt_alertchanges);
                txt_AlertMsg.Text = ViewModel.NavagationErrorMsg;
                LinearLayout layout_ok = (LinearLayout)dialog.FindViewById(Resource.Id.layout_alertbtns);
                LinearLayout blankLayout = (LinearLayout)dialog.FindViewById(Resource.Id.blankLayout);      
                layout_ok.Visibility = ViewStates.Gone;
                blankLayout.Visibility = ViewStates.Visible;
                Button okButton = (Button)dialog.FindViewById(Resource.Id.btn_alertchanges);
                okButton.Click += navalert_ok_click;
                dialog.Show();
            }
            catch (System.Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
            }
        }
        /// <summary>
        /// Errors are swallowed here and in LoadDBList, so a failed load only closes the progress
        /// popup.
        /// </summary>
        private void ViewModel_evtDBNameLoaded()
        {
            try
            {
                if (PrintProgress != null) { PrintProgress.Dismiss(); }
                LoadDBList();
            }
            catch (System.Exception)
            {
            }
            
        }
        /// <summary>
        /// Shows the system parameters in a grid. When the list is null or empty, the popup opens
        /// with no adapter.
        /// </summary>
        private void ViewModel_evtSytemParmLoaded()
        {
            try
            {
                ZENDATROLog.Debug("Setting Screen", "Load Systemparam Method is calling");             
                if (dialog != null) { dialog.Dismiss(); }
                dialog = new Dialog(this); ;
                dialog.SetContentView(Resource.Layout.FireSettingSysParam_old);
                dialog.OnCreatePanelView(Resource.Id.txt_content);
                dialog.SetTitle(" System Param");
                objInsParamterList = ViewModel.objInsParamterList;
                if (objInsParamterList != null && objInsParamterList.Count > 0)
                {
                    GridView gridview = (GridView)dialog.FindViewById(Resource.Id.lstselectedHydrants);
                    objSettingAdapter = new SettingAdapter(this, objInsParamterList);
                    gridview.Adapter = objSettingAdapter;
                }
                ZENDATROLog.Debug("Setting Screen", "Load Systemparam Method calling completed");
                dialog.Show();
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// The device counts as online when the active network is connected or Wi-Fi reports
        /// connected, and the result is stored in AppGlobal.IsNetworkReachable. An exception
        /// returns false without touching that flag.
        /// </summary>
        public bool DetectNetwork()
        {
            try
            {
                ConnectivityManager cm = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
                var wifiState = cm.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                var activeNetInfo = cm.ActiveNetworkInfo;
                if ((activeNetInfo != null && activeNetInfo.IsConnected) || wifiState == NetworkInfo.State.Connected)
                {
                    AppGlobal.IsNetworkReachable = true;
                    return true;
                }
                else
                {
                    AppGlobal.IsNetworkReachable = false;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                ZENDATROLog.Debug("Setting Screen", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Turns the address in txt_location into the view model's coordinates. It tries the
        /// platform Geocoder first and falls back to the web geocoding XML service when that
        /// throws.
        /// </summary>
        public void Binding()
        {
            if (PrintProgress != null) { PrintProgress.Dismiss(); }
            PrintProgress = ProgressDialog.Show(this, "  Setting  ", " loading...", true);
            PrintProgress.SetCanceledOnTouchOutside(false);
            // The lookup runs off the UI thread, so the screen stays live and the progress dialog shows.
            System.Threading.Tasks.Task.Run(() =>
            {
                Geocoder geocoder = new Geocoder(this);
                XmlDocument doc = null;
                WebClient client = null;
                try
                {
                    if (Geocoder.IsPresent)
                    {
                        // Only the first match is requested. An empty list throws on index 0 and
                        // sends the lookup to the web fallback, as does any Geocoder failure.
                        IList<Android.Locations.Address> addresslist = geocoder.GetFromLocationName(txt_location.Text, 1);

                        ViewModel.Latitude = addresslist[0].Latitude.ToString();
                        ViewModel.Longitude = addresslist[0].Longitude.ToString();
                    }
                }
                catch (System.Exception)
                {
                    // The address is escaped and wrapped in single quotes inside the query string.
                    string url = "http://maps.googleapis.com/maps/api/geocode/xml?address='" + System.Uri.EscapeDataString(txt_location.Text ?? "") + "'&sensor=false";
                    client = new WebClient();
                    doc = new XmlDocument();

                    try
                    {
                        string xmlFormat = "";
                        xmlFormat = client.DownloadString(url);
                        doc.LoadXml(xmlFormat);
                        // A response whose text is exactly ZERO_RESULTS is reported as an invalid
                        // address. A missing lat or lng node throws and is reported with its
                        // message. Values are parsed with the invariant culture, so a dot decimal
                        // point is read correctly whatever the device locale.
                        if (!string.IsNullOrEmpty(doc.InnerText))
                        {
                            if (doc.InnerText != "ZERO_RESULTS")
                            {
                                ViewModel.Latitude = Convert.ToDouble(doc.SelectSingleNode("GeocodeResponse/result/geometry/location/lat").InnerText, System.Globalization.CultureInfo.InvariantCulture).ToString();
                                ViewModel.Longitude = Convert.ToDouble(doc.SelectSingleNode("GeocodeResponse/result/geometry/location/lng").InnerText, System.Globalization.CultureInfo.InvariantCulture).ToString();
                            }
                            else
                            {
                                ViewModel.DoNotAllowSetting(" Address is not valid ");
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ViewModel.DoNotAllowSetting(" Address is not valid " + ex.Message);
                    }
                }
                finally
                {
                    // Whichever path the lookup took, the progress popup is dismissed on the UI
                    // thread.
                    RunOnUiThread(() => { if (PrintProgress != null) { PrintProgress.Dismiss(); } });
                    doc = null;
                    client = null;
                }
            });
        }
        /// <summary>
        /// Builds the confirmation popup for the current ButtonType. Each call makes a new dialog
        /// with new buttons, so the handlers added below are attached once per popup.
        /// </summary>
        public void AlertDialog()
        {
            try
            {
                if (dialog != null) { dialog.Dismiss(); }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.FireSettingChangesScreen_old);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt_AlertMsg = (TextView)dialog.FindViewById(Resource.Id.txt_alertchanges);
                Button okButton = (Button)dialog.FindViewById(Resource.Id.btn_okChanges);
                Button cancelButton = (Button)dialog.FindViewById(Resource.Id.btn_alertchanges);
                // For type 3 this hiding is undone below, where Cancel is made visible again in
                // both cases.
                if (ButtonType == 3)
                {
                    cancelButton.Visibility = ViewStates.Invisible;
                }
                if (ButtonType == 1)
                {
                    txt_AlertMsg.Text = "This action will clear all the data stored locally. After this you need to download fresh static data from server.\nAre you sure do you want to continue ?";
                }
                else if (ButtonType == 2)
                {
                    txt_AlertMsg.Text = "This action will clear local session data. \n Are you sure do you want to continue?";
                }
                else if (ButtonType == 3)
                {
                    // An empty database name turns the popup into a notice. OK is hidden and
                    // Cancel becomes Close, whose handler restores the stored values.
                    if (txt_DBName.Text == "")
                    {
                        okButton.Visibility = ViewStates.Invisible;
                        cancelButton.Text = "Close";
                        txt_AlertMsg.Text = "DB Name should not be empty...";
                    }
                    else
                    {
                        txt_AlertMsg.Text = " Application configuration changed. This action will clear all the data stored locally. After this you need to download fresh static data from server\nAre you sure do you want to continue ?";
                    }
                    cancelButton.Visibility = ViewStates.Visible;
                }
                okButton.Click += ok_click;
                cancelButton.Click += cancel_click;
                dialog.Show();
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Fills a popup grid with the comma-separated database names from AppGlobal.DBNameList;
        /// choosing one calls OnListItemClick.
        /// </summary>
        public void LoadDBList()
        {
            try
            {
                if (dialog != null) { dialog.Dismiss(); }
                dialog = new Dialog(this); ;              
                dialog.SetContentView(Resource.Layout.FireSettingSysParam_old);
                dialog.OnCreatePanelView(Resource.Id.txt_content);
                TextView mytextView = new TextView(this);
                mytextView.Text = "DB List";
                mytextView.SetPadding(10, 5, 0, 5);
                mytextView.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.header);
                dialog.Window.SetTitle(mytextView.Text);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                objCodedList = new CodedList();
                Spinner spin = dialog.FindViewById<Spinner>(Resource.Id.AdjunctSpin);
                TextView txt_clearalarm = dialog.FindViewById<TextView>(Resource.Id.txt_clearalarm);
                txt_clearalarm.Text = "DB Name";               
                spin.Visibility = ViewStates.Gone;             
                // Split always returns at least one element, so the Count check below passes even
                // for an empty string. Example: "" gives one empty entry and the next check
                // re-enables the box, while "db1,db2" gives two rows and keeps the box read-only.
                // A null list throws here, and the silent catch leaves the popup unshown.
                dbnamelist = AppGlobal.DBNameList.Split(',').ToList();
                // Size 7 stretches the popup to full width; every other size wraps its content.
                if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }
                objCoded = new Coded();
                if (dbnamelist.Count > 0)
                {
                    txt_DBName.Enabled = false;
                    for (int i = 0; i < dbnamelist.Count; i++)
                    {
                        try
                        {
                            objCoded = new Coded();
                            objCoded.Description = dbnamelist[i];
                            objCodedList.Add(objCoded);
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                }
                else
                {
                    txt_DBName.Enabled = true;
                }
                if (AppGlobal.DBNameList != null&& AppGlobal.DBNameList=="")
                {
                    txt_DBName.Enabled = true;
                }
                if (AppGlobal.DBNameList != null)
                {
                    GridView gridview = (GridView)dialog.FindViewById(Resource.Id.lstselectedHydrants);
                    gridview.Adapter = new SelectlookupAdapter(this, objCodedList, 1);
                    // Removing the handler before adding it keeps exactly one subscription on the
                    // grid.
                    gridview.ItemClick -= OnListItemClick;
                    gridview.ItemClick += OnListItemClick;
                    dialog.Show();
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Passes the chosen name to the view model. It then records the current URL and database
        /// boxes in URL and DBName, the baseline UpdatePreferences compares against.
        /// </summary>
        protected  void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var t = objCodedList[e.Position];
                ViewModel.InstanceDBName =t.Description ;
                URL= txt_Url.Text;
                DBName = txt_DBName.Text;
                dialog.Dismiss();
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Clears local data through the view model and empties the stored last download and due
        /// sync values.
        /// </summary>
        private void ClearDBandRestartApp()
        {
            try
            {
                ViewModel.cmdClearDataClicked.Execute();
                _preferences.Edit().PutString("lastdownload", "").Commit();
                _preferences.Edit().PutString("duesync", "").Commit();
                IsBackCalled = false;
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// base.OnBackPressed runs first. The flag set afterwards is read by OnPause, which then
        /// calls Finish, and the cancel command is sent to the view model.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                IsBackCalled = true;
                ViewModel.cmdCancelClicked.Execute();
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Builds the log file popup: one row per entry in dir, each with a checkbox and a file
        /// name, plus view, mail, delete and cancel buttons. FilePosition is reset so a selection
        /// from an earlier popup does not carry over.
        /// </summary>
        public void binding()
        {
            try
            {
                if (dialog != null) { dialog.Dismiss(); }
                FilePosition = int.MinValue;
                dialog = new Dialog(this);
                dialog.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetCanceledOnTouchOutside(false);
                dialog.SetContentView(Resource.Layout.BelriniaMobileLog_old);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.rounded_top);
                Button okButton = (Button)dialog.FindViewById(Resource.Id.btn_mlok);
                Button cancelButton = (Button)dialog.FindViewById(Resource.Id.btn_mlcancel);
                Button btn_sendmail = (Button)dialog.FindViewById(Resource.Id.btn_sendmail);
                Button btn_DeleteEmail = (Button)dialog.FindViewById(Resource.Id.btn_mlDelete);
                objViewBindHolderList = new ViewBindHolderList();
                objViewBindHolderList.list_si = (TableLayout)dialog.FindViewById(Resource.Id.ml);
                objViewBindHolderList.list_si.SetBackgroundColor(Color.White);
                int size = 0; DateTime[] dt = null;
                // GetFiles takes every file in the log folder; the dates array gets one entry per
                // file.
                dir = Directory.GetFiles(ZENDATROLog.LogBaseFolder);
                dt = new DateTime[dir.Length];
                if (dir != null && dir.Length > 0)
                {
                    for (int i = 0; i < dir.Length; i++)
                    {
                        dt[i] = (System.IO.File.GetLastWriteTime(dir[i]).Date);
                    }
                }
                // Sorting the dates newest first sets the row order. dir is then replaced with
                // names rebuilt from those dates, so row i and dir[i] carry the same name.
                dt = dt.OrderByDescending(s => s).ToArray();
                if (dt != null && dt.Length > 0)
                {
                    dir = new string[dt.Length];
                    for (int i = 0; i < dt.Length; i++)
                    {
                        // Example: a file last written on 5 March 2024 becomes
                        // LogBaseFolder/05032024~BelriniaLog.belrinia. Two files with the same date give the
                        // same rebuilt name twice.
                        dir[i] = ZENDATROLog.LogBaseFolder + "/" + dt[i].ToString("ddMMyyyy") + "~BelriniaLog.belrinia";
                    }
                }
                if (dir != null && dir.Length > 0)
                {
                    size = dir.Length;
                    objViewBindHolderList.txt_inspecttype = new TextView[size];
                    objViewBindHolderList.select_chk = new CheckBox[size];
                    View[] viewArray = new View[objViewBindHolderList.list_si.ChildCount];
                    for (int i = 0; i < dir.Length; i++)
                    {
                        objViewBindHolderList.list_row = new TableRow(objViewBindHolderList.list_si.Context);
                        objViewBindHolderList.linear_bindvalues = new LinearLayout(objViewBindHolderList.list_row.Context);
                        objViewBindHolderList.Line = new LinearLayout(objViewBindHolderList.list_row.Context);
                        objViewBindHolderList.linerow = new TableRow(objViewBindHolderList.list_si.Context);
                        objViewBindHolderList.list_row.SetBackgroundColor(Color.White);
                        objViewBindHolderList.select_chk[i] = new CheckBox(objViewBindHolderList.list_row.Context);
                        objViewBindHolderList.txt_inspecttype[i] = new TextView(objViewBindHolderList.list_row.Context);
                        objViewBindHolderList.txt_inspecttype[i].TextSize = 18;
                        objViewBindHolderList.txt_inspecttype[i].SetTextColor(Color.Black);                       
                        objViewBindHolderList.txt_inspecttype[i].Text = dt[i].ToString("ddMMyyyy") + "~BelriniaLog.belrinia";
                        objViewBindHolderList.select_chk[i].Checked = false;
                        // Devices below size 10 get fixed 45-pixel rows; larger devices let the
                        // row height wrap its content.
                        if (AppGlobal.DeviceSize < 10)
                        {
                            objViewBindHolderList.linear_bindvalues.AddView(objViewBindHolderList.select_chk[i], 50, 45);
                            objViewBindHolderList.linear_bindvalues.AddView(objViewBindHolderList.txt_inspecttype[i], 400, 45);
                        }
                        else
                        {
                            objViewBindHolderList.linear_bindvalues.AddView(objViewBindHolderList.select_chk[i], 80, ActionBar.LayoutParams.WrapContent);
                            objViewBindHolderList.linear_bindvalues.AddView(objViewBindHolderList.txt_inspecttype[i], 400, ActionBar.LayoutParams.WrapContent);
                        }
                        objViewBindHolderList.select_chk[i].SetX(5);
                        objViewBindHolderList.txt_inspecttype[i].SetX(60);
                        objViewBindHolderList.linerow.SetBackgroundColor(Color.LightGray);
                        objViewBindHolderList.list_row.AddView(objViewBindHolderList.linear_bindvalues, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                        objViewBindHolderList.linerow.AddView(objViewBindHolderList.Line, ViewGroup.LayoutParams.MatchParent, 1);
                        // Each file adds two table rows: a 25-pixel content row and a one-pixel
                        // light grey divider.
                        objViewBindHolderList.list_si.AddView(objViewBindHolderList.list_row, ViewGroup.LayoutParams.MatchParent, 25);
                        objViewBindHolderList.list_si.AddView(objViewBindHolderList.linerow, ViewGroup.LayoutParams.MatchParent, 1);
                        // Removing before adding keeps one subscription per view; the dialog
                        // buttons below follow the same pattern.
                        objViewBindHolderList.select_chk[i].Click -= SettingScreen_Click;
                        objViewBindHolderList.select_chk[i].Click += SettingScreen_Click;
                    }
                }
                okButton.Click -= btn_mlok_Click;
                okButton.Click += btn_mlok_Click;
                cancelButton.Click -= btn_mlcancel_Click;
                cancelButton.Click += btn_mlcancel_Click;
                btn_sendmail.Click -= btn_sendmail_Click;
                btn_sendmail.Click += btn_sendmail_Click;
                btn_DeleteEmail.Click -= btn_mlDelete_Click;
                btn_DeleteEmail.Click += btn_mlDelete_Click;
                dialog.Show();
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
            finally
            {
                // The temporary row views are released and the table wrapper disposed after the
                // popup is shown. The checkbox and text arrays stay in the holder for
                // SettingScreen_Click.
                objViewBindHolderList.linear_bindvalues = null;
                objViewBindHolderList.Line = null;
                objViewBindHolderList.list_row = null;
                objViewBindHolderList.linerow = null;
                objViewBindHolderList.list_si?.Dispose();

            }
        }
        /// <summary>
        /// Deletes the ticked log file and closes the popup. The list is not rebuilt; the next
        /// opening of the popup reads the folder again.
        /// </summary>
        private void btn_mlDelete_Click(object sender, EventArgs args)
        {
            try
            {
                if (FilePosition != int.MinValue)
                {
                    if (dir != null && dir.Length > 0)
                    {
                        // dir entries already start with the log folder. Path.Combine returns the
                        // second part unchanged when it is rooted, which it is when that folder is
                        // an absolute path.
                        System.IO.File.Delete(System.IO.Path.Combine(ZENDATROLog.LogBaseFolder, dir[FilePosition]));
                        if (dialog != null) { dialog.Dismiss(); }
                    }
                }
                else
                {
                    ViewModel.DoNotAllowSetting("Please select file and try again");
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Offers the ticked log file, through a chooser, to any app that accepts a send intent. It
        /// goes as a file URI attachment with a fixed recipient, subject and text.
        /// </summary>
        private void btn_sendmail_Click(object sender, EventArgs args)
        {
            try
            {
                if (FilePosition != int.MinValue)
                {
                    if (dir != null && dir.Length > 0)
                    {
                        // The Java file object is needed only to build the URI and is disposed
                        // straight away.
                        Java.IO.File files = new Java.IO.File(System.IO.Path.Combine(ZENDATROLog.LogBaseFolder, dir[FilePosition]));
                        Android.Net.Uri uri = Android.Net.Uri.FromFile(files);
                        files.Dispose();
                        string[] recipients = { "support@vendor.example" };
                        Android.Content.Intent email = new Android.Content.Intent(Android.Content.Intent.ActionSend);
                        email.SetType("text/plain");
                        email.PutExtra(Android.Content.Intent.ExtraEmail, recipients);
                        email.PutExtra(Android.Content.Intent.ExtraStream, uri);
                        email.PutExtra(Android.Content.Intent.ExtraSubject, "FireMobile-BelriniaLogFile");
                        email.PutExtra(Android.Content.Intent.ExtraText, "Attached Fire Mobile log file");
                        StartActivity(Intent.CreateChooser(email, "Send email..."));
                    }
                }
                else
                {
                    ViewModel.DoNotAllowSetting("Please select file and try again");
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Copies the ticked log to a .txt file beside it and opens that copy in a text viewer app.
        /// </summary>
        private void btn_mlok_Click(object sender, EventArgs args)
        {
            string newname = "";
            try
            {
                if (FilePosition != int.MinValue)
                {
                    if (dir != null && dir.Length > 0)
                    {
                        string path = System.IO.Path.Combine(ZENDATROLog.LogBaseFolder, dir[FilePosition]);
                        // Example: 05032024~BelriniaLog.belrinia becomes 05032024~BelriniaLog.txt. These .txt
                        // copies are deleted on the next OnResume.
                        newname = System.IO.Path.ChangeExtension(path, ".txt");
                        // The target is created empty first and then replaced by the copy, with
                        // overwrite enabled.
                        System.IO.File.Create(newname).Dispose();
                        System.IO.File.Copy(path, newname, true);
                        Java.IO.File files = new Java.IO.File(newname);
                        Android.Net.Uri uri = Android.Net.Uri.FromFile(files);
                        files.Dispose();
                        Intent i = new Intent(Intent.ActionView);
                        i.SetDataAndType(uri, "text/*");
                        StartActivity(i);
                        i.SetFlags(ActivityFlags.ClearTop);
                    }
                }
                else
                {
                    ViewModel.DoNotAllowSetting("Please select file and try again");
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        private void btn_mlcancel_Click(object sender, EventArgs args)
        {
            try
            {
                if (dialog != null) { dialog.Dismiss(); }
            }
            catch (System.Exception ex)
            {
                ZENDATROLog.Debug("Setting Screen", ex);
            }
        }
        /// <summary>
        /// Makes the checkboxes act as a single choice: only the clicked box stays ticked, and
        /// FilePosition records its index. Example: clicking row 2 unticks rows 0, 1 and 3 and sets
        /// FilePosition to 2. Clicking a ticked box again keeps it ticked, because each box's state
        /// comes from comparison with the sender, not from the toggle.
        /// </summary>
        private void SettingScreen_Click(object sender, EventArgs args)
        {
            bool ischk = false;
            try
            {
                if (dir != null && dir.Length > 0)
                {
                    for (int i = 0; i < dir.Length; i++)
                    {
                        objViewBindHolderList.select_chk[i].Checked = objViewBindHolderList.select_chk[i] == (CheckBox)sender;
                        if (objViewBindHolderList.select_chk[i].Checked == true)
                        {
                            ischk = true;
                            FilePosition = i;
                        }
                    }
                    // Reached only when the sender is none of the listed boxes; the selection then
                    // goes back to none.
                    if (ischk == false)
                    {
                        FilePosition = int.MinValue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Closes the navigation alert and changes nothing else.
        /// </summary>
        private void navalert_ok_click(object sender, EventArgs args)
        {
            dialog.Dismiss();
        }
        /// <summary>
        /// Closes the popup and then acts on ButtonType, storing DBVersion "0" before any branch.
        /// Type 1 stores the chosen inspection type, then all settings, then clears data. Type 2
        /// clears only the session. Any other type saves, transmits and clears data.
        /// </summary>
        private void ok_click(object sender, EventArgs args)
        {
            dialog.Cancel();
            // Copying the URL box here means UpdatePreferences sees no URL change, so on this path
            // only a database name change resets the code book.
            URL = txt_Url.Text;
            _preferences.Edit().PutString("DBVersion", "0").Commit();
            if (ButtonType == 1)
            {
                _preferences.Edit().PutString("InspectionType", ModifiedInsType).Commit();
                UpdatePreferences();
                ClearDBandRestartApp();
            }
            else if (ButtonType == 2)
            {
                ViewModel.cmdClearLocalSessionClicked.Execute();
            }
            else
            {
                UpdatePreferences();
                ViewModel.cmdXmitClicked.Execute();
                ClearDBandRestartApp();
            }
        }
        /// <summary>
        /// Reverts a pending inspection type switch, restores the stored URL, terminal and database
        /// name, and closes the popup.
        /// </summary>
        private void cancel_click(object sender, EventArgs args)
        {
            // Cancel flips the inspection type back to the other choice only when the shown type
            // differs from the saved one, which returns the boxes to their previous state.
            string savedType = _preferences.GetString("InspectionType", "");
            bool typeChanged = !string.IsNullOrEmpty(savedType) && !string.IsNullOrEmpty(ModifiedInsType) && ModifiedInsType != savedType;
            if (typeChanged && chk_hydrant.Checked == true)
            {
                chk_all.Checked = true;
                chk_hydrant.Checked = false;
                ModifiedInsType = "All";
            }
            else if (typeChanged && chk_all.Checked == true)
            {
                ModifiedInsType = "8";
                chk_all.Checked = false;
                chk_hydrant.Checked = true;
            }
            AssignDefaultConfigurationValues();
            dialog.Cancel();
        }
        #endregion

        /// <summary>
        /// Holds the views of the log file popup. binding fills it, and SettingScreen_Click reads
        /// its checkbox array to keep a single choice.
        /// </summary>
        public class ViewBindHolderList : Java.Lang.Object
        {
            public TextView[] txt_inspecttype;
            public CheckBox[] select_chk;
            public TableLayout list_si;
            public TableRow list_row;
            public TableRow linerow;
            public LinearLayout linear_bindvalues;
            public LinearLayout Line;
        }
       
    }
}
